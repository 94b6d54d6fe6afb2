/*
 * Holds one record as twelve plain properties over private fields with no checks; ints start at 0,
 * strings at null and bools at false.
 */
namespace ZalbeRio.Data
{
    public class TNavigationMenu
    {
        int _Id;
        public int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// ParentId is a plain int; nothing here checks that it matches another instance's Id or
        /// stops it from equalling its own Id.
        /// </summary>
        int _ParentId;
        public int ParentId
        {
            get { return _ParentId; }
            set { _ParentId = value; }
        }
        string _ModuleId;
        public string ModuleId
        {
            get { return _ModuleId; }
            set { _ModuleId = value; }
        }
        string _Code;
        public string Code
        {
            get { return _Code; }
            set { _Code = value; }
        }
        string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        string _Title;
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        /// <summary>
        /// Image and SelectedImage are separate strings kept as given; setting one does not fill
        /// the other, so either may stay null.
        /// </summary>
        string _Image;
        public string Image
        {
            get { return _Image; }
            set { _Image = value; }
        }
        string _SelectedImage;
        public string SelectedImage
        {
            get { return _SelectedImage; }
            set { _SelectedImage = value; }
        }

        int _DisplayOrder;
        public int DisplayOrder
        {
            get { return _DisplayOrder; }
            set { _DisplayOrder = value; }
        }

        /// <summary>
        /// SubCount is stored, not counted: no collection here is read to derive it, so it stays 0
        /// until a caller sets it.
        /// </summary>
        int _SubCount;
        public int SubCount
        {
            get { return _SubCount; }
            set { _SubCount = value; }
        }
        bool _Enabled;
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; }
        }

        bool _IsTotal;
        public bool IsTotal
        {
            get { return _IsTotal; }
            set { _IsTotal = value; }
        }
    }
}

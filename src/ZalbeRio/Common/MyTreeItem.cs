/*
 * Carries the values of one tree entry: an id and a parent id, a name, a module id, a count with
 * its key, an enabled flag, an image and a selected image each given both as an index and a key,
 * and a display order. The only constructor takes no arguments, so every value has to be set
 * through its property afterwards. The constructor and every accessor are marked so the JIT never
 * inlines them, which makes each read and write a real method call. None of the accessors checks
 * or converts the value.
 */
namespace ZalbeRio.Common
{
    using System.Runtime.CompilerServices;

    public class MyTreeItem
    {
        private int count;
        private string countKey;
        private bool enabled;
        private int imageIndex;
        private string imageKey;
        private int itemId;
        private string itemName;
        private string moduleId;
        private int parentId;
        private int displayOrder;
        private int selectImageIndex;
        private string selectImageKey;

        /// <summary>
        /// After this runs, every int field is 0, every string field is null and enabled is false,
        /// so a reader cannot tell an id that was never set from an id of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MyTreeItem()
        {
        }

        /// <summary>
        /// Count and CountKey are stored separately, and nothing keeps one in step with the other.
        /// </summary>
        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.count;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.count = value;
            }
        }

        public string CountKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.countKey;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.countKey = value;
            }
        }

        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.enabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.enabled = value;
            }
        }

        /// <summary>
        /// ImageIndex and ImageKey are independent, so setting one leaves the other as it was.
        /// Callers must keep the pair consistent themselves.
        /// </summary>
        public int ImageIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imageIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imageIndex = value;
            }
        }

        public string ImageKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.imageKey;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.imageKey = value;
            }
        }

        public int ItemId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.itemId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.itemId = value;
            }
        }

        public string ItemName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.itemName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.itemName = value;
            }
        }

        public string ModuleId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.moduleId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.moduleId = value;
            }
        }

        /// <summary>
        /// Stored without any comparison to ItemId, so a value equal to ItemId, a negative value or
        /// any other int is accepted.
        /// </summary>
        public int ParentId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.parentId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.parentId = value;
            }
        }

        /// <summary>
        /// Any int is accepted here, including negative values or the same value on several items,
        /// and this class does no ordering of its own.
        /// </summary>
        public int DisplayOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.displayOrder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.displayOrder = value;
            }
        }

        /// <summary>
        /// Like ImageIndex and ImageKey, the selected-image index and key are two independent
        /// fields that nothing keeps consistent.
        /// </summary>
        public int SelectImageIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.selectImageIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.selectImageIndex = value;
            }
        }

        public string SelectImageKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.selectImageKey;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.selectImageKey = value;
            }
        }
    }
}

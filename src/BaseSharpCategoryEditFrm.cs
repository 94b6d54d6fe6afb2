namespace RaldeRel
{
    /// <summary>
    /// 类别（树型基础资料）编辑窗体基类：新增时挂在上级类别(ParentId)下
    /// </summary>
    public abstract class BaseSharpCategoryEditFrm : BaseSharpEditFrm
    {
        /// <summary>
        /// 上级类别
        /// </summary>
        protected int ParentId;

        public BaseSharpCategoryEditFrm()
        {
        }

        public BaseSharpCategoryEditFrm(string moduleId)
            : base(moduleId)
        {
        }

        /// <summary>
        /// 编辑指定模块中的一个类别，主键为0时在上级类别下新增
        /// </summary>
        public BaseSharpCategoryEditFrm(string moduleId, int primaryKeyValue, int parentId)
            : base(moduleId, primaryKeyValue)
        {
            ParentId = parentId;
        }
    }
}

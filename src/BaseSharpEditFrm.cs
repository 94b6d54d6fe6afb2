using System;

namespace RaldeRel
{
    /// <summary>
    /// 基础信息编辑窗体基类：按模块编号编辑基础信息（TBaseInfo），保存后留在窗口继续录入下一条
    /// </summary>
    public abstract class BaseSharpEditFrm : BaseCommonEditFrm
    {
        /// <summary>
        /// 基础信息的主键名
        /// </summary>
        protected const string BasePkId = "InfoId";

        public BaseSharpEditFrm()
        {
        }

        /// <summary>
        /// 编辑本窗体模块中的一条基础信息，主键为0时新增
        /// </summary>
        public BaseSharpEditFrm(int primaryKeyValue)
            : base(primaryKeyValue)
        {
        }

        /// <summary>
        /// 编辑指定模块的基础信息（按模块打开窗体时以模块编号为参数）
        /// </summary>
        public BaseSharpEditFrm(string moduleId)
        {
            currentModuleId = moduleId;
        }

        /// <summary>
        /// 编辑指定模块中的一条基础信息，主键为0时新增
        /// </summary>
        public BaseSharpEditFrm(string moduleId, int primaryKeyValue)
            : base(primaryKeyValue)
        {
            currentModuleId = moduleId;
        }

        /// <summary>
        /// 保存：保存成功后留在窗口，下一条为新增
        /// </summary>
        protected override void btnUpdate_Click(object sender, EventArgs e)
        {
            if (UpdateData())
            {
                PrimaryKeyValue = 0;
            }
        }
    }
}

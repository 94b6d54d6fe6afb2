namespace ZalbeRio.Common
{
    public enum MsgType
    {
        /// <summary>
        /// 一般消息
        /// </summary>
        Msg =1,

        /// <summary>
        /// 询问是否正确
        /// </summary>
        Ask = 4,

        /// <summary>
        /// 询问是否确认删除
        /// </summary>
        AskDelete = 5,


        Alarm=8,

        /// <summary>
        /// 出错
        /// </summary>
        Error = 16,

        /// <summary>
        /// 不可为空
        /// </summary>
        NotEmpty = 32,

        /// <summary>
        ///  已存在
        /// </summary>
        Exists = 64

    }




}

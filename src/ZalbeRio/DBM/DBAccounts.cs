/*
 * Plain data record for one account: ID, two names, creation time and enabled flag, with no
 * validation.
 */
using System;

namespace ZalbeRio.DBM
{
  public   class DBAccounts
    {
        /// <summary>
        /// Backing store for Name, read and written directly with no checks.
        /// </summary>
        private string name;

        /// <summary>
        /// 用户ID
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 用户别名---Windows10系统登录用户名
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// 用户名称---PLM登录用户名
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public DateTime CreatedDt { get; set; }
        /// <summary>
        /// 用户账户状态：是否启用
        /// </summary>
        public bool Enabled { get; set; }
    }
}

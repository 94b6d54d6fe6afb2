/*
 * Holds one image record as settable properties (path, name, dimensions, size, creation time,
 * uploader IP and raw bytes), with no logic, so nothing keeps these values consistent.
 */
using System;

namespace ZalbeRio.Api.Data
{
    public class BXImage
    {
        public string Path
        {
            get;
            set;
        }

        public string ImageName
        {
            get;
            set;
        }

        public int Width
        {
            get;
            set;
        }
        public int Height
        {
            get;
            set;
        }
        public int Size
        {
            get;
            set;
        }
        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreatedDt
        {
            get;
            set;
        }

        /// <summary>
        /// 上传人ip地址
        /// </summary>
        public string IPAddress
        {
            get;
            set;
        }

        /// <summary>
        /// Raw image content, kept independently of Path and Size.
        /// </summary>
        public byte[] Image
        {
            get;
            set;
        }
    }
}

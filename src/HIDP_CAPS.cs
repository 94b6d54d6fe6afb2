/*
 * Plain data record whose fields are read back after native marshaling; C# structs default to
 * sequential layout, so field order and sizes set the layout.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeRel {

    public struct HIDP_CAPS {
        public Int16 Usage;
        public Int16 UsagePage;
        public Int16 InputReportByteLength;
        public Int16 OutputReportByteLength;
        public Int16 FeatureReportByteLength;
        /// <summary>
        /// SizeConst fixes Reserved at 17 Int16 values, keeping every later count at a fixed
        /// offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public Int16[] Reserved;
        public Int16 NumberLinkCollectionNodes;
        public Int16 NumberInputButtonCaps;
        public Int16 NumberInputValueCaps;
        public Int16 NumberInputDataIndices;
        public Int16 NumberOutputButtonCaps;
        public Int16 NumberOutputValueCaps;
        public Int16 NumberOutputDataIndices;
        public Int16 NumberFeatureButtonCaps;
        public Int16 NumberFeatureValueCaps;
        public Int16 NumberFeatureDataIndices;

    }
}

/*
 * Describes one video entry with a name, size, initial path, picture and checked state, plus
 * static fields shared by the whole process rather than held per video.
 */
using System;
using CCWin;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;


namespace GarteNia
{
    public class VideoInfo
    {
        /// <summary>
        /// These static fields hold a single set of values for the process, which every VideoInfo
        /// and any other code read and write in common; the constructor does not set them.
        /// </summary>
        public static DateTime Time;

        public static DateTime Start;

        public static long FileLength;

        public static long FileSize;

        public static long FileSize0;

        public static State state;
        /// <summary>
        /// Copies the four arguments into their properties; VideoPicture is not set here and stays
        /// null until it is assigned.
        /// </summary>
        public VideoInfo(string Name, long Size, string Path, bool isSelected)
        {
            VideoName = Name;
            VideoSize = Size;
            InitPath = Path;
            VideoIsChecked = isSelected;
        }
        /// <summary>
        /// 视频名称
        /// </summary>
        public string VideoName
        {
            get { return _videoName; }
            set { _videoName = value; }
        }
        /// <summary>
        /// 视频大小
        /// </summary>
        public long VideoSize
        {
            get { return _videoSize; }
            set { _videoSize = value; }
        }

        private string _videoName;

        private long _videoSize;

        private Image _videoPicture;

        private bool _videoIsChecked;

        private string _initPath;
        /// <summary>
        /// 视频初始路径
        /// </summary>
        public string InitPath
        {
            get { return _initPath; }
            set { _initPath = value; }
        }
        /// <summary>
        /// 视频图片
        /// </summary>
        public System.Drawing.Image VideoPicture
        {
            get { return _videoPicture; }
            set { _videoPicture = value; }
        }

        /// <summary>
        /// 视频选中状态
        /// </summary>
        public bool VideoIsChecked
        {
            get { return _videoIsChecked; }
            set { _videoIsChecked = value; }
        }
    }
}

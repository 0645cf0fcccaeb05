using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace GaltaTra.Ctrls
{
    public class ImageResource
    {
        /// <summary>
        /// Memory의 Image를 관리하기 위한 파라메터
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, Image> dicImages = new Dictionary<string,Image>();

        /// <summary>
        /// pstrPath절대경로를 파라메터로 입력받아
        /// 경로에 있는 이미지를 불러와 반환한다.
        /// </summary>
        /// <param name="imageFullPath">절대 경로</param>
        /// <returns>경로로 부터 변환된 이미지, Loaad 실패시 NULL</returns>
        public static Image GetImage(string imageFullPath)
        {
            if (string.IsNullOrEmpty(imageFullPath))
            {
                return null;
            }
            // Relative paths resolve against the current directory, and the key is lowercased, so
            // differently written paths share one Image.
            imageFullPath = System.IO.Path.GetFullPath(imageFullPath);
            if (!dicImages.ContainsKey(imageFullPath.ToLower()))
            {
                //문자열을 이용하여 image를 load한다.
                if (System.IO.File.Exists(imageFullPath))
                {
                    // Cached Images are shared by all callers and never removed, so they must not
                    // be disposed. Image.FromFile keeps the file open.
                    dicImages.Add(imageFullPath.ToLower(), Image.FromFile(imageFullPath));
                }
                else
                {
                    // Missing files are not cached, so a later call retries the load.
                    System.Diagnostics.Debug.WriteLine(" Image file cannot found. Please confirm a image file path. - " + imageFullPath);
                    return null;
                }
            }
            return dicImages[imageFullPath.ToLower()];
        }
    }
    public enum RoundButtonType
    {
        Main,
        Sub,
		PointSub,
		SubSmall,
		Custom,
    }
}

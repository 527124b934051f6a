/*
 * Pairs an image path with its name; both start as null.
 */
using System;

namespace GrassPlantInfo.Entity
{
    [Serializable]
    public class ImgDto
    {
        public string ImgPath { set; get; }
        public string ImgName { set; get; }
    }
}

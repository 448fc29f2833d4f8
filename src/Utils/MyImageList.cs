using System;
using System.Collections.Generic;
using System.Drawing;

namespace RentaRel.Utils
{
    /// <summary>
    /// A button's images by index: 0 normal, 1 hover, 2 pressed.
    /// </summary>
    public class MyImageList
    {
        List<Image> _images = new List<Image>();

        public void Add(Image image)
        {
            _images.Add(image);
        }

        public Image this[int index]
        {
            get { return _images[index]; }
        }
    }
}

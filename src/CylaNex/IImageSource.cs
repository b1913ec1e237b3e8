/*
 * Defines the single call that each image source below implements to produce an image.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace CylaNex
{
    interface IImageSource
    {
        Image GetImage();
    }
}

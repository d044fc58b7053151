/*
 * Picks a random .jpg from an Images folder under the current working directory and wraps it in an
 * ImageBrush. It returns null when the folder is missing or holds no images.
 */
using System;
using System.Windows.Media;
using System.IO;
using System.Windows.Media.Imaging;

namespace EyeCare4Us {
    class ImageBrushGenerator {
        /// <summary>
        /// Obtiene un ImageBrush de los archivos de la carpeta actual
        /// </summary>
        /// <returns></returns>
        public ImageBrush getRandomImage() {
            string path = Directory.GetCurrentDirectory() + @"\Images\";
            if (!Directory.Exists(path)) return null;
            string[] images = Directory.GetFiles(path, "*.jpg");
            if (images == null || images.Length == 0) return null;
            Random random = new Random();
            // The upper bound of Next is exclusive, so with three files the index is 0, 1 or 2.
            int randomIndex = random.Next(0, images.Length);
            ImageBrush brush = new ImageBrush();
            brush.ImageSource = new BitmapImage(new Uri(images[randomIndex]));
            return brush;
        }
    }
}

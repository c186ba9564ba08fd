/*
 * Shows a bitmap thumbnail as a WPF adorner over an element, using one Image child that fills the
 * adorner's arranged size.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Imaging;
namespace MultiScreen.velvilix.relayservice {
    class FileDragAdorner : Adorner {
        Image _image;

        public FileDragAdorner(UIElement adornedElement, BitmapImage thumbnail)
            : base(adornedElement) {
            _image = new Image();
            _image.Source = thumbnail;

            // Registering the image as a visual child puts it in the visual tree, which the two
            // overrides below then report.
            AddVisualChild(_image);
        }

        /// <summary>
        /// The image is returned for any index, which matches the child count of one.
        /// </summary>
        protected override Visual GetVisualChild(int index) {
            return _image;
        }

        protected override int VisualChildrenCount {
            get { return 1; }
        }

        /// <summary>
        /// The image is arranged at the origin and stretched across the whole final size.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize) {
            _image.Arrange(new Rect(finalSize));
            return finalSize;
        }
    }
}

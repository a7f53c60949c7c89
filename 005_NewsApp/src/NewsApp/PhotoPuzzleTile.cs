/*
 * Wraps one image in a padded grid tile that keeps its row, column and a caller-supplied count for
 * later lookup.
 */
using Xamarin.Forms;

namespace NewsApp
{
    class PhotoPuzzleTile : ContentView
    {
        public PhotoPuzzleTile(int row, int col, ImageSource imageSource,int count)
        {
            Row = row;
            Col = col;

            // Padding gives me that light gray
            // grid line between tiles
            Padding = new Thickness(1);

            Content = new Image
            {
                Source = imageSource
            };
            // Count is stored exactly as given, with no range check.
            Count = count;
        }

        /// <summary>
        /// Row, Col and Count keep public setters, so they can change after construction.
        /// </summary>
        public int Row { set; get; }

        public int Col { set; get; }

        public int Count { set; get; }
    }
}

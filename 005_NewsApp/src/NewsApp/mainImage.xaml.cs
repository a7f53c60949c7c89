/*
 * Builds a 5×5 sliding-tile puzzle from a picture loaded from Firebase. The first size change of
 * the content view fetches the image URL, downloads and decodes the bytes with SkiaSharp, cuts 24
 * tiles, and leaves the bottom-right cell empty. It then shuffles the tiles through random legal
 * slides. Later size changes only re-lay out the tiles. Taps slide tiles toward the hole through
 * ShiftIntoEmpty and AnimateTile, which keep the tiles grid and emptyRow/emptyCol in step, then
 * check whether every tile is back in order.
 */
using SkiaSharp;
using System;
using System.Linq;
using System.IO;
using Xamarin.Forms;
using System.Net.Http;
using System.Threading.Tasks;
using SkiaSharp.Views.Forms;
using System.Collections.Generic;

using Firebase.Database;
using Firebase.Database.Query;

namespace NewsApp
{
	public partial class mainImage : ContentPage
	{
		string id = "", name = "", address = "", productName = "";
		string imgUrl;
		static int NUM;

		PhotoPuzzleTile[,] tiles;
		/// <summary>
		/// Grid cell of the hole. AnimateTile moves it to each cell it vacates.
		/// </summary>
		int emptyRow;
		int emptyCol;
		double tileSize;
		/// <summary>
		/// Blocks taps while a slide or the shuffle is running.
		/// </summary>
		bool isBusy;
		/// <summary>
		/// Size changes can fire again while the awaited load is in progress. This flag keeps that
		/// load from running twice at once.
		/// </summary>
		bool isLoading;
		bool isShuffled;

		List<int> result = new List<int>();
		List<int> checks = new List<int>();
		int indec;
		string puzType;
		string st = "";
		string resultText = "";
		public mainImage()
		{
			InitializeComponent();
		}

		public async Task<List<puzzleImage>> GetPuzzleURl()
		{
			// Reads every child under "puzzleImage" once and copies only puzzleUrl into new
			// objects.
			var NewInfo = (await new FirebaseClient("https://your-project.firebaseio.example/")
			.Child("puzzleImage")
			.OnceAsync<puzzleImage>()).Select(item => new puzzleImage
			{
				puzzleUrl = item.Object.puzzleUrl,
			}).ToList();
			return NewInfo;
		}

		async void OnContentViewSizeChanged(object sender, EventArgs args)
		{
			if (isLoading)
				return;
			// Once the puzzle is built, a resize only rescales the existing tiles.
			if (isShuffled)
			{
				double w = ct.Width;
				double h = ct.Height;
				if (w > 0 && h > 0)
					LayOutTiles(w, h);
				return;
			}
			isLoading = true;
            try { 

				pbar1.IsRunning = true;
				pbar1.IsVisible = true;

				var puzzels = await GetPuzzleURl();
				// An empty list throws here. The catch below turns that into an alert.
				imgUrl = puzzels[0].puzzleUrl;
				mn1.Source = imgUrl;
				{
					byte[] img;
					HttpClient Client = new HttpClient();
					img = await Client.GetByteArrayAsync(imgUrl);
					MemoryStream s = new MemoryStream(img);

					pbar1.IsRunning = false;
					pbar1.IsVisible = false;

					tiles = new PhotoPuzzleTile[NUM, NUM];
					emptyRow = NUM - 1;
					emptyCol = NUM - 1;
					absoluteLayout.Children.Clear();

					int num = 5 * 5 - 1;
					NUM = 5;
					tiles = new PhotoPuzzleTile[NUM, NUM];
					emptyRow = NUM - 1;
					emptyCol = NUM - 1;

					SKBitmap originalBitmap = SKBitmap.Decode(s);
					int width = originalBitmap.Width / 5;
					// Integer division drops remainder pixels. For a 1000×800 image, each piece is
					// 200×160.
					int height = originalBitmap.Height / 5;

					ImageSource[] imageSources = new ImageSource[num];
					for (int row = 0; row < 5; row++)
					{
						for (int col = 0; col < 5; col++)
						{
							if (row == 4 && col == 4)
								break;

							SKBitmap unitBitmap = new SKBitmap(width, height);
							SKRect dest = new SKRect(0, 0, width, height);
							// For row 1, col 2 with 200×160 pieces, this copies
							// (400,160)-(600,320).
							SKRect source = new SKRect(col * width, row * height,
								(col + 1) * width, (row + 1) * height);

							using (SKCanvas canvas = new SKCanvas(unitBitmap))
							{
								canvas.DrawBitmap(originalBitmap, source, dest);
							}
							// Index 5*row+col keeps pieces in reading order. The bottom-right cell
							// is skipped by the break.
							imageSources[5 * row + col] = (SKBitmapImageSource)unitBitmap;
						}
					}

					int count = 0;
					for (int row = 0; row < NUM; row++)
					{
						for (int col = 0; col < NUM; col++)
						{
							if (row == NUM - 1 && col == NUM - 1)
								break;

							ImageSource imageSource = imageSources[NUM * row + col];
							// count records the tile's solved position. OnTileTapped compares it
							// against the grid.
							PhotoPuzzleTile tile = new PhotoPuzzleTile(row, col, imageSource, count);
							result.Add(count);

							TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer
							{
								Command = new Command(OnTileTapped),
								CommandParameter = tile
							};
							tile.GestureRecognizers.Add(tapGestureRecognizer);
							tiles[row, col] = tile;
							absoluteLayout.Children.Add(tile);
							count++;
						}
					}

					double viewWidth = ct.Width;
					double viewHeight = ct.Height;

					// If the view has no size yet, nothing is laid out or shuffled. isShuffled
					// stays false, so the next size change runs the whole load again.
					if (viewWidth > 0 && viewHeight > 0)
					{
						LayOutTiles(viewWidth, viewHeight);

						// Shuffle the tiles
						Random random = new Random();
						isBusy = true;

						// Each pass slides along the hole's column, then its row. Only legal
						// slides are made, so the shuffled puzzle stays solvable. A random index
						// equal to the hole's position moves nothing.
						for (int i = 0; i < 100; i++)
						{
							await ShiftIntoEmpty(random.Next(NUM), emptyCol, 25);
							await ShiftIntoEmpty(emptyRow, random.Next(NUM), 25);
						}

						isBusy = false;
						isShuffled = true;
						random = null;
					}
				}
			}
			catch (Exception e)
			{
				pbar1.IsRunning = false;
				pbar1.IsVisible = false;
				await DisplayAlert("Alert", "Error occured ,please try again", "Ok");
			}
			finally
            {
				isLoading = false;
				pbar1.IsRunning = false;
				pbar1.IsVisible = false;
			}
		}

		void LayOutTiles(double viewWidth, double viewHeight)
		{
			stackLayout.Orientation =
				viewWidth < viewHeight ? StackOrientation.Vertical : StackOrientation.Horizontal;

			// Tiles are square, sized so the NUM×NUM grid fits the shorter side.
			tileSize = Math.Min(viewWidth, viewHeight) / NUM;
			absoluteLayout.WidthRequest = NUM * tileSize;
			absoluteLayout.HeightRequest = NUM * tileSize;

			foreach (PhotoPuzzleTile tile in absoluteLayout.Children)
			{
				AbsoluteLayout.SetLayoutBounds(tile,
					new Rectangle(tile.Col * tileSize, tile.Row * tileSize, tileSize, tileSize));
			}
		}

		async void OnTileTapped(object parameter)
		{
			try
			{ 
				if (isBusy)
				{
					return;
				}
				isBusy = true;
				PhotoPuzzleTile tile = (PhotoPuzzleTile)parameter;

				await ShiftIntoEmpty(tile.Row, tile.Col);

				int i = 0;
				// Checks that cell i (row i/NUM, col i%NUM) holds the tile whose Count is i. For
				// example, i=7 is row 1, col 2. The loop stops at the first mismatch or empty
				// cell.
				for (; i < NUM * NUM - 1; i++)
				{
					int row = i / NUM;
					int col = i % NUM;
					PhotoPuzzleTile tile1 = tiles[row, col];

					if (tile1 == null || tile1.Count != i)
						break;
				}

				if (NUM * NUM - 1 == i)
				{
					resultText = "You Won";
					await DisplayAlert("Alert", resultText, "Ok");
				}
				   isBusy = false;
			}
			catch (Exception ex)
            {

            }
		}

		async Task ShiftIntoEmpty(int tappedRow, int tappedCol, uint length = 100)
		{
			try
			{ 
				// A tap that is not in the hole's row or column does nothing.
				if (tappedRow == emptyRow && tappedCol != emptyCol)    // same row
				{
					int inc = Math.Sign(tappedCol - emptyCol);
					// Moves the tiles from the one next to the hole toward the tapped one. Each
					// AnimateTile call shifts the hole. With the hole at col 4 and a tap at col 1,
					// inc is -1 and cols 3, 2, 1 move right in turn.
					for (int col = emptyCol + inc; col != tappedCol + inc; col += inc)
					{
						await AnimateTile(emptyRow, col, emptyRow, emptyCol, length);
					}
				}
				else if (tappedCol == emptyCol && tappedRow != emptyRow)  // same column
				{
					int inc = Math.Sign(tappedRow - emptyRow);
					for (int row = emptyRow + inc; row != tappedRow + inc; row += inc)
					{
						await AnimateTile(row, emptyCol, emptyRow, emptyCol, length);
					}
				}
			}
			catch (Exception ex)
            {

            }
		}

		async Task AnimateTile(int row, int col, int newRow, int newCol, uint length)
		{
			try
			{ 
				PhotoPuzzleTile animaTile = tiles[row, col];
				// The target comes from the current hole fields, which equal newRow/newCol in
				// every call here.
				Rectangle rect = new Rectangle(emptyCol * tileSize, emptyRow * tileSize, tileSize, tileSize);
				await animaTile.LayoutTo(rect, length);
				// Storing the bounds keeps the tile in place on later layout passes. The animation
				// alone does not do that.
				AbsoluteLayout.SetLayoutBounds(animaTile, rect);
				tiles[newRow, newCol] = animaTile;
				animaTile.Row = newRow;
				animaTile.Col = newCol;
				// The vacated cell becomes the new hole, which the next slide in ShiftIntoEmpty
				// relies on.
				tiles[row, col] = null;
				emptyRow = row;
				emptyCol = col;
			}
			catch (Exception ex)
            {

            }
		}
		private async void ImageButton_Clicked(object sender, EventArgs e)
		{
			// imgUrl stays null until a load has reached the Firebase result.
			await Navigation.PushModalAsync(new puzzleImagef(imgUrl));
		}
	}
}

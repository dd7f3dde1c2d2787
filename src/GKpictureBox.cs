using System;
using System.Management;
using System.Windows.Forms;

namespace BelteNia
{
	/// <summary>
	/// Picture box that rotates its preview image in 90-degree steps and maps its location to and
	/// from a rotation-dependent anchor corner.
	/// </summary>
	internal class GKpictureBox : PictureBox
	{
		public int RotateAngle { get; set; }

		public int ImageWidth { get; set; }

		public int ImageHeight { get; set; }

		/// <summary>
		/// RotateFlip turns the current image in place, so each call adds to the turn already
		/// applied; angles other than 0, 90, 180 and 270 leave size and image unchanged.
		/// </summary>
		public void CheckRotation()
		{
			if (RotateAngle.Equals(90))
			{
				// A quarter turn swaps the sides, so the box takes the image height as width.
				Width = ImageHeight;
				Height = ImageWidth;
				//Load the previous image and rotate it
				Image.RotateFlip(System.Drawing.RotateFlipType.Rotate90FlipNone);
			}
			else if (RotateAngle.Equals(180))
			{
				Width = ImageWidth;
				Height = ImageHeight;
				//Load the previous image and rotate it
				Image.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
			}
			else if (RotateAngle.Equals(270))
			{
				Width = ImageHeight;
				Height = ImageWidth;
				//Load the previous image and rotate it
				Image.RotateFlip(System.Drawing.RotateFlipType.Rotate270FlipNone);
			}
			else if (RotateAngle.Equals(0))
			{
				Width = ImageWidth;
				Height = ImageHeight;
			}
		}

		/// <summary>
		/// Changes the location of the image based on its rotation
		/// </summary>
		/// <param name="x">x position</param>
		/// <param name="y">y position</param>
		internal void CalculateLocationPreview(int x, int y)
		{
			// The given point is the anchor corner for the angle: at 90 the right edge, at 180 the
			// bottom right, at 270 the bottom left. With Width 50, x 200 at 90 gives Location.X
			// 150.
			if (RotateAngle.Equals(90))
			{
				Location = new System.Drawing.Point(x - Width, y);
			}
			else if (RotateAngle.Equals(180))
			{
				Location = new System.Drawing.Point(x - Width, y - Height);
			}
			else if (RotateAngle.Equals(270))
			{
				Location = new System.Drawing.Point(x, y - Height);
			}
			else if (RotateAngle.Equals(0))
			{
				Location = new System.Drawing.Point(x, y);
			}
		}

		/// <summary>
		/// Calculaes the x,y coordinates
		/// </summary>
		/// <param name="xOut">The x position</param>
		/// <param name="yOut">The y position</param>
		internal void CalculateCoordinates(out int xOut, out int yOut)
		{
			// Defaults to the top left so any angle other than the four handled still sets both
			// outputs.
			xOut = Location.X;
			yOut = Location.Y;
			// Inverse of CalculateLocationPreview: Location.X 150 plus Width 50 at 90 returns x
			// 200.
			if (RotateAngle.Equals(90))
			{
				xOut = Location.X + Width;
				yOut = Location.Y;
			}
			else if (RotateAngle.Equals(180))
			{
				xOut = Location.X + Width;
				yOut = Location.Y + Height;
			}
			else if (RotateAngle.Equals(270))
			{
				xOut = Location.X;
				yOut = Location.Y + Height;
			}
			else if (RotateAngle.Equals(0))
			{
				xOut = Location.X;
				yOut = Location.Y;
			}
		}
	}
}

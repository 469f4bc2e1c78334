using System;
using System.Collections.Generic;
using System.Linq;

namespace SELDANOR.Scripts.Layout
{
	/// <summary>
	/// Where one product part lies in an imposition block: its place among the block's places and
	/// its turn in degrees.
	/// </summary>
	public class ProductPartPosition
	{
		public ProductPartPosition(int position, int positionCount, int rotation)
		{
			PositionCount = Math.Max(1, positionCount);
			Position = ((position % PositionCount) + PositionCount) % PositionCount;
			Rotation = ((rotation % 360) + 360) % 360;
		}

		public int Position { get; private set; }

		public int PositionCount { get; private set; }

		public int Rotation { get; private set; }

		/// <summary>
		/// To the block's next place; from the last place back to the first.
		/// </summary>
		public void Move()
		{
			Position = (Position + 1) % PositionCount;
		}

		public void Rotate180Degrees()
		{
			Rotation = (Rotation + 180) % 360;
		}

		public override string ToString()
		{
			return String.Format("{0}/{1}, {2}°", Position + 1, PositionCount, Rotation);
		}
	}

	/// <summary>
	/// A printed sheet of a job: the product parts on its face and on its back.
	/// </summary>
	public class ImpositionSheet
	{
		public List<ProductPartPosition> FrontProductPartPositions { get; } = new List<ProductPartPosition>();

		public List<ProductPartPosition> BackProductPartPositions { get; } = new List<ProductPartPosition>();

		public override string ToString()
		{
			return String.Format("{0} + {1}", FrontProductPartPositions.Count, BackProductPartPositions.Count);
		}
	}

	/// <summary>
	/// An imposition block for a sheet type: the places and turns of the parts, read from a job.
	/// </summary>
	public class ImpositionBlockDefinition
	{
		public ImpositionBlockDefinition(SheetTypeEnum sheetType)
		{
			SheetType = sheetType;
			Positions = new List<ProductPartPosition>();
		}

		public SheetTypeEnum SheetType { get; private set; }

		public List<ProductPartPosition> Positions { get; private set; }

		/// <summary>
		/// Takes the places and turns of the parts on the job's sheets, face before back.
		/// </summary>
		public void ReadPositionsAndRotationsFromProduct(LayoutProject product)
		{
			Positions = product.ImpositionSheets
				.SelectMany(s => s.FrontProductPartPositions.Concat(s.BackProductPartPositions))
				.Select(p => new ProductPartPosition(p.Position, p.PositionCount, p.Rotation))
				.ToList();
		}
	}

	/// <summary>
	/// How an image that does not fit its image area is brought to it; None is not chosen yet.
	/// </summary>
	public enum ImageAreaFitEnum
	{
		None,
		Resize,
		Crop
	}

	/// <summary>
	/// An area of a roll job that takes images.
	/// </summary>
	public class ImageArea
	{
		public ImageAreaFitEnum Fit { get; set; }
	}
}

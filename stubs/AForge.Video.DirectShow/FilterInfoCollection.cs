// Stand-in for the camera listing of AForge.Video.DirectShow, which is not to be had here and needs
// DirectShow and cameras that these machines do not have. It holds only what Config uses and lists no camera.
using System;
using System.Collections;


namespace AForge.Video.DirectShow
{
	public static class FilterCategory
	{
		public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
	}

	public class FilterInfoCollection : CollectionBase
	{
		public FilterInfoCollection(Guid category)
		{
		}
	}
}

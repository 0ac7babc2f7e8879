namespace FolderMerger16
{
	public static class helpVar
	{
		// The help topic: 0 general help, 1 file names, 2 extensions, 3 level.
		public static int hvar;
	}
}

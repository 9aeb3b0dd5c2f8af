/*
 * Pairs a standard light source channel number with a flag for its presence.
 */
namespace TS_500PC.Base
{
	public struct stExportMes
	{
		/// <summary>標準光源チャネル</summary>
		public int MesCh;
		/// <summary>標準光源有無</summary>
		public bool MesCheck;
	}
}

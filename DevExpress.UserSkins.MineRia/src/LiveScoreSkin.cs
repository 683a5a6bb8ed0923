/*
 * Supplies a fixed pair of skin strings through a property.
 */
namespace DevExpress.UserSkins.MineRia {
	public class LiveScoreSkin {
		public LiveScoreSkin() { }
		/// <summary>
		/// Each read builds a new array, so caller edits never persist.
		/// </summary>
		public string[] SkinInfo1 { get { return new string[] { "LiveScoreDark", "livescoredark." }; } }
	}
}

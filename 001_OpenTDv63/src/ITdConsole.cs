/*
 * Console contract: print text, bring to front, drive a progress display and supply a user-break
 * handle.
 */
using OpenTDv63.AddIn;

namespace OpenTDv63 {
	public interface ITdConsole {

		void BringToFront();

		void Print( string text );

		void SetProgressTitle( string title );

		void SetProgress( int progressPercent );
		void ShowProgress();

		void HideProgress();

		IUserBreak GetUserBreak();
	}
}

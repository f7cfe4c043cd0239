using System;
using Brarovo.Framework.Common;

namespace Brarovo.Common.ChildWindow
{
	/// <summary>
	/// Contract of a child window. CloseWithCheck returns false when the user cancels, so callers
	/// must not treat the window as closed then.
	/// </summary>
	public interface IChildWindow
	{
		event EventHandler<EventArgs<IChildWindow>> DataSaved;

		/// <summary> Window Id </summary>
		Guid Id { get; }

		/// <summary>
		/// True - object on window modified
		/// </summary>
		bool IsModify { get; }

		/// <summary>
		/// Closing with check for modification and save request
		/// </summary>
		/// <returns>True - closing is complete, false - closing cancelled by user</returns>
		bool CloseWithCheck();

		/// <summary>
		/// Close window
		/// </summary>
		void Close();

		/// <summary>
		/// Minimize window
		/// </summary>
		void Minimize();

		/// <summary>
		/// Restore window
		/// </summary>
		void Restore();
	}
}

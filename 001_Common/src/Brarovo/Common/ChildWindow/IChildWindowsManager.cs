/*
 * Contract for a manager of child windows: an event carries a created window, and members list,
 * test, close or minimize the open ones.
 */
using System;
using System.Collections.Generic;
using Brarovo.Framework.Common;

namespace Brarovo.Common.ChildWindow
{
	public interface IChildWindowsManager
	{
		event EventHandler<EventArgs<IChildWindow>> CreateWindow;

		List<IChildWindow> Windows { get; }
		bool HasOpenedWindows { get; }
		bool CloseAllWithCheck();
		void MinimizeAll();
	}
}

// Stand-in for the maker's ApplicationManager library: ApplicationBase, the application that the
// maker's libraries show their waits and messages through. Only what TeltaZo.App uses: the
// registration and the two members an application overrides.
using System;

namespace ApplicationManager
{
	/// <summary>
	/// An application as the maker's libraries see it: a program registers its own in Current, and
	/// waits and messages are shown through it.
	/// </summary>
	public abstract class ApplicationBase
	{
		/// <summary>
		/// The registered application; null until one is registered.
		/// </summary>
		public static ApplicationBase Current { get; set; }

		/// <summary>
		/// Starts a wait; disposing the result ends it.
		/// </summary>
		public abstract IDisposable Wait();

		/// <summary>
		/// Shows the message to the user.
		/// </summary>
		public abstract void Show(string message);
	}
}

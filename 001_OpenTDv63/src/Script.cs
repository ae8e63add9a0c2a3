/*
 * Abstract base for runnable scripts: subclasses supply name, description, keywords and Run, and
 * ToString shows the name followed by the description in brackets.
 */
using System;

namespace OpenTDv63
{
	public abstract class Script
	{
		public abstract string GetName();
		public abstract string GetDescription();
		public abstract string GetKeywords();
		public abstract void Run();

		public override string ToString()
		{
			return String.Format("{0} ({1})", GetName(), GetDescription());
		}

		public static string WorkingDirectory { get; set; }
	}
}

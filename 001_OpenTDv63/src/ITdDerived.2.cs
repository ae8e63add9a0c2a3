namespace OpenTDv63 {
	/// <summary>
	/// Identifies which host version and class an object came from.
	/// </summary>
	public interface ITdDerived {
		double TdVersion { get; }
		string TdSourcePathname { get; }
		string TdClassName { get; }
	}
}

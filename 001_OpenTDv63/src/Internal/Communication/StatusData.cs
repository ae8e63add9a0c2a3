using System.Runtime.Serialization;

namespace OpenTDv63.Internal.Communication {
	/// <summary>
	/// Captures status of result of operations that are not intended to return any data, just
	/// a yes/no result, and if no, then a reason.
	/// A 'return-by-reference' style method.
	/// </summary>
	[DataContract]
	public class StatusData {

		#region constructors

		/// <summary>
		/// Defaults to failure with an empty message, so a result nobody fills in reads as not
		/// successful.
		/// </summary>
		public StatusData() {
			Success = false;
			Message = string.Empty;
		}

		#endregion

		[DataMember]

		public bool Success { get; set; }


		[DataMember]
		public string Message { get; set; }


		/// <summary>
		/// Lets a result be used directly in an if; a null result throws here.
		/// </summary>
		public static implicit operator bool( StatusData r ) {
			return r.Success;
		}

		public static implicit operator string( StatusData r ) {
			return r.ToString();
		}

		/// <summary>
		/// The message alone is the string form; the success flag is not included.
		/// </summary>
		public override string ToString() {
			return Message;
		}
	}
}

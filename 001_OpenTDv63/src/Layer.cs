using OpenTDv63.Utility;

namespace OpenTDv63
{
	/// <summary>
	/// Represents a TD Layer in C#
	/// </summary>
	/// <remarks>
	/// - These are documented in the TD Version 6 Reference Manual in the Database Tile, specifically in the Layer tables section
	/// </remarks>
	public class Layer : LayerData
	{
		/// <summary>
		/// Push the current state of this layer instance to the corresponding TD database entry
		/// </summary>
		public override void Update()
		{
            // Sends every property to TD; CheckStatus turns a failed status into an exception.
            ThermalDesktop.CheckStatus(TdProxy.SetLayer(this));
		}

		/// <summary>
		/// Pull the data for the corresponding TD database entry into this instance
		/// </summary>
		/// <remarks>
		/// - all extraneous class variables are lost
		/// </remarks>
		public override void UpdateFromTD()
		{
			LayerData updateData;
            ThermalDesktop.CheckStatus(TdProxy.GetLayer(Handle, out updateData));
			// Overwrites this instance's properties with the values fetched by Handle, so any
			// unsaved local changes are lost.
			ObjectMapper.CopyProperties(updateData, this);
		}

		/// <summary>
		/// Create this instance within TD
		/// </summary>
		/// <param name="td">An instanced ThermalDesktop object to create this object within</param>
		public override void CreateIn(ThermalDesktop td)
		{
			// TD assigns the handle at creation. The proxy must be set before Update, because
			// Update pushes through TdProxy.
			Layer newLayer = td.CreateLayer(Name);
			Handle = newLayer.Handle;
			setTdProxy(td.TdProxy);
			Update();
		}
	}
}

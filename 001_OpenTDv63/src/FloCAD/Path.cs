using OpenTDv63.Utility;

namespace OpenTDv63.FloCAD {
	/**< @brief %Path class derived from RcPathData. */
	public class Path : RcPathData {

		/**< @brief Update path. */
		public override void Update() {
			// Validates before anything is sent, so invalid data never reaches the model.
			CheckData();
			// Update the proxy with our values (not portions of other paths in the network!).
			ObjectMapper.CopyProperties( TdProxy.SetRcPath( this ), this );
		}

		/**< @brief Create path in ThermalDesktop framework. */
		public override void CreateIn( ThermalDesktop td ) {
			// The path is created in the model first so it has a handle; the handle and proxy must
			// be set before Update, which pushes values through that proxy.
			Path path = td.CreatePath( From, To, PathType, Twinned );
			// Assign our handle to match.
			Handle = path.Handle;
			// Assign the proxy.
			setTdProxy( td.TdProxy );
			// Update all our values now.
			Update();
		}

        /**< @brief %Path default constructor */
        public Path() {
            
        }
	}
}

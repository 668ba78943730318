namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// The fastener grid that the fastener commands hold (third version). A command holding more than one grid
	/// keeps each further grid at these ids plus an offset of its own (1000, 2000, ...).
	/// </summary>
	public static class ConnectorsSubLibCmd3
	{
		/// <summary>
		/// The record ids of a grid's parameters (401 to 426, as the anchor grid stores them too). The upper-case
		/// names are the same records under the names older readers use.
		/// </summary>
		public enum myID
		{
			BoltAssembly = 401,
			CoordinatesMethod = 403,
			TopLayout = 404,
			EdgeDistanceX = 405,
			RowsSymmetry = 406,
			RowsOrigin = 407,
			GridLayout = 408,
			LeftLayout = 409,
			EdgeDistanceY = 410,
			ColsSymmetry = 411,
			ColsOrigin = 412,
			PolarInput = 414,
			Radii = 415,
			PolarGridCount = 416,
			Angles = 417,
			PolarOrigin = 418,
			ShearPlaneInThread = 422,
			ShearForceTransfer = 423,
			IncludeRotationSpringStiffness = 424,
			BottomLayout = 425,
			RightLayout = 426,

			BLT_ASMBL_REFERENCE_ID = BoltAssembly,
			COORDINATE_SYSTEM = CoordinatesMethod,
			VERTICAL_LAYERS = TopLayout,
			EDGE_HORSTRING = EdgeDistanceX,
			SYMMETRY_VERTICAL_AXIS = RowsSymmetry,
			ROWS_IN_STEAD = GridLayout,
			HORIZONTAL_LAYERS = LeftLayout,
			EDGE_VERTSTRING = EdgeDistanceY,
			SYMMETRY_HORIZONTAL_AXIS = ColsSymmetry,
			OPTION = PolarInput,
			RADII = Radii,
			COUNTS = PolarGridCount,
			ANGLES = Angles,
			SHEAR_PLANE_IN_THREAD = ShearPlaneInThread,
			BT_INTERACTION = ShearForceTransfer,
			LAYERS_VERTICAL_BELOW = BottomLayout,
			LAYERS_HORIZONTAL_RIGHT = RightLayout,
		}
	}
}

/// <summary>
/// The project's shared callback types.
/// </summary>
public delegate void ED_Void();
public delegate void ED_Void_F(float t);

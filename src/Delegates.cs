/// <summary>
/// The project's shared callback types.
/// </summary>
public delegate void ED_Void();
public delegate void ED_Void_F(float t);
public delegate TRet ED_0Param_Return<TRet>();
public delegate TRet ED_1Param_Return<TRet, T1>(T1 a);

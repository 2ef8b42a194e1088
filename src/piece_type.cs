/// <summary>
/// Six chess piece kinds, declared from Pawn, so Pawn is zero.
/// </summary>
public enum PieceType     { Pawn, Knight, Bishop, Rook, Queen, King }

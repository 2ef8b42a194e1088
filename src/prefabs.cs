/// <summary>
/// Eight spawnable object kinds in order: board, six pieces, then cell.
/// </summary>
public enum Prefabs       { Board, Pawn, Knight, Bishop, Rook, Queen, King, Cell }

//Amount of points of each piece
//Used in computer strategy 
public enum PiecePoints 
{ 
    Pawn = 1, 
    Knight = 3, 
    Bishop = 3, 
    Rook = 5, 
    Queen = 9, 
    /// <summary>
    /// The king outweighs a whole side's other pieces: 8+6+6+10+9 = 39.
    /// </summary>
    King = 42 
}

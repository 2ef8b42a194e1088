using UnityEngine;

//Controls gameplay
public class GameManager : MonoBehaviour
{
    public GameObject[] prefabs; //in Prefabs order
    public UIManager uiManager;
    public float thinkingTime; //seconds computer thinks

    //piece on each square, its type and its player
    private (GameObject piece, PieceType type, int player)[,] board = new (GameObject, PieceType, int)[8, 8];
    private Color[] colors; //of players


    //set pieces of new game
    public void newGame(ControllerType type1, Color color1, ControllerType type2, Color color2)
    {
        foreach (var square in board)
            Destroy(square.piece);

        board = new (GameObject, PieceType, int)[8, 8];
        colors = new[] { color1, color2 };

        //first row from left to right
        PieceType[] row = { PieceType.Rook, PieceType.Knight, PieceType.Bishop, PieceType.Queen, PieceType.King, PieceType.Bishop, PieceType.Knight, PieceType.Rook };
        for (int x = 0; x < 8; x++)
        {
            put(x, 0, row[x], 0);
            put(x, 1, PieceType.Pawn, 0);
            put(x, 6, PieceType.Pawn, 1);
            put(x, 7, row[x], 1);
        }
    }


    private void put(int x, int z, PieceType type, int player)
    {
        GameObject piece = Instantiate(prefabs[(int)type + (int)Prefabs.Pawn]);
        piece.transform.position = new Vector3(x, 0, z);
        piece.GetComponent<Renderer>().material.color = colors[player];
        board[x, z] = (piece, type, player);
    }
}

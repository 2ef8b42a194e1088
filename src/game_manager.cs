using System;
using UnityEngine;
using static PieceType;

//Controls gameplay
public class GameManager : MonoBehaviour
{
    public GameObject[] prefabs; //in Prefabs order
    public UIManager uiManager;
    public float thinkingTime; //seconds computer thinks

    //piece on each square, its type and its player
    private (GameObject piece, PieceType type, int player)[,] board = new (GameObject, PieceType, int)[8, 8];
    private (ControllerType type, Color color)[] players; //of each
    private int turn; //player who moves
    private int selectedX, selectedZ; //square of selected piece
    private float thought; //seconds computer has thought


    //set pieces of new game
    public void newGame(ControllerType type1, Color color1, ControllerType type2, Color color2)
    {
        foreach (var square in board)
            Destroy(square.piece);

        Array.Clear(board);
        players = new[] { (type1, color1), (type2, color2) };
        turn = 0;
        // -1 means nothing selected: own fails, so canGo rejects every click.
        selectedX = -1;
        thought = 0f;

        //first row from left to right
        PieceType[] row = { Rook, Knight, Bishop, Queen, King, Bishop, Knight, Rook };
        for (int x = 0; x < 8; x++)
        {
            put(x, 0, row[x], 0);
            put(x, 1, Pawn, 0);
            put(x, 6, Pawn, 1);
            put(x, 7, row[x], 1);
        }
    }


    private void put(int x, int z, PieceType type, int player)
    {
        // The prefabs index is the PieceType value offset by Pawn's place in Prefabs.
        GameObject piece = Instantiate(prefabs[(int)type + (int)Prefabs.Pawn]);
        piece.transform.position = new Vector3(x, 0, z);
        piece.GetComponent<Renderer>().material.color = players[player].color;
        board[x, z] = (piece, type, player);
    }


    //computer thinks, click selects own piece or moves selected one
    void Update()
    {
        if (players[turn].type == ControllerType.Computer)
        {
            thought += Time.deltaTime;
            // With thinkingTime 2 and 0.1 s frames, the computer moves on the twentieth frame.
            if (thought >= thinkingTime)
                think();
            return;
        }

        if (!Input.GetMouseButtonDown(0))
            return;

        Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        int x = Mathf.RoundToInt(point.x), z = Mathf.RoundToInt(point.z);

        if (own(x, z))
            (selectedX, selectedZ) = (x, z);
        else if (canGo(selectedX, selectedZ, x, z))
            move(selectedX, selectedZ, x, z);
    }


    //computer takes piece of most points, equal ones at random
    private void think()
    {
        thought = 0f;

        //moves as from and to squares
        var moves = Enumerable.Range(0, 4096).Where(m => canGo(m / 512, m / 64 % 8, m / 8 % 8, m % 8))
            .OrderByDescending(m => board[m / 8 % 8, m % 8] is { piece: not null } taken ? (int)Enum.Parse<PiecePoints>(taken.type + "") : 0).ThenBy(m => Random.Shared.Next());
        // With no legal move nothing happens and the turn stays.
        foreach (int m in moves.Take(1))
            move(m / 512, m / 64 % 8, m / 8 % 8, m % 8);
    }


    //square with piece of player who moves
    private bool own(int x, int z)
    {
        // The uint cast turns negatives huge, so one compare checks 0 to 7.
        return (uint)x < 8 && (uint)z < 8 && board[x, z].piece != null && board[x, z].player == turn;
    }


    //rules of moves
    private bool canGo(int fromX, int fromZ, int x, int z)
    {
        if (!own(fromX, fromZ) || (uint)x > 7 || (uint)z > 7 || own(x, z))
            return false;

        PieceType type = board[fromX, fromZ].type;
        bool empty = board[x, z].piece == null;
        // forward is +1 for player 0 and -1 for player 1; steps is the larger offset, 3 for
        // (3,-3).
        int dx = x - fromX, dz = z - fromZ, forward = 1 - 2 * turn, steps = Math.Max(Math.Abs(dx), Math.Abs(dz));
        bool can = type switch
        {
            King => steps == 1,
            Knight => dx * dx + dz * dz == 5,
            Rook => dx == 0 || dz == 0,
            Bishop => dx * dx == dz * dz,
            Queen => dx == 0 || dz == 0 || dx * dx == dz * dz,
            //pawn: forward to empty square, two from first row, or takes diagonally
            _ => dx == 0 ? empty && (dz == forward || dz == 2 * forward && fromZ == (turn == 0 ? 1 : 6)) : dx * dx == 1 && dz == forward && !empty
        };

        //no piece on the way
        for (int i = 1; can && type != Knight && i < steps; i++)
            can = board[fromX + dx / steps * i, fromZ + dz / steps * i].piece == null;
        return can;
    }


    //move piece, taking the one on its square
    private void move(int fromX, int fromZ, int x, int z)
    {
        var taken = board[x, z];
        board[x, z] = board[fromX, fromZ];
        board[fromX, fromZ] = default;
        board[x, z].piece.GetComponent<Mover>().Target = new Vector3(x, 0, z);

        Destroy(taken.piece);
        if (taken.type == King)
            uiManager.victory(players[turn].color);

        turn = 1 - turn;
    }
}

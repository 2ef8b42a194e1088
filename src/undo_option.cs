//Possibility to withdraw moves
//Is given as a parameter of game
public enum UndoOption    { Once, Unlimited, Off }

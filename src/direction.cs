/// <summary>
/// Two-way vertical sense with members Up and Down, Up being zero.
/// </summary>
public enum Direction        { Up, Down }

/// <summary>
/// Two-state switch value with members On and Off, nothing more.
/// </summary>
public enum Activeness    { On, Off }

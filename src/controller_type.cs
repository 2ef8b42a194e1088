//Person or AI
public enum ControllerType   { Player, Computer }

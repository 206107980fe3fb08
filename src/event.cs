/// <summary>
/// Three action values; by declaration order jump is 0, slide 1 and attack 2.
/// </summary>
public enum @event { jump, slide, attack }

/// <summary>
/// Three tool choices; pickaxe is zero, sword one, hand two.
/// </summary>
public enum MyTools{pickaxe,sword,hand};

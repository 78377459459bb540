namespace SC2WW_Script_Editor
{
    enum TwoVariable { chance, units }
    enum Position { x1, y1, min, max, minUnit, maxUnit, alignment }
    enum PositionAlignmentCountry { x1, y1, minFriendly, maxFriendly, minMove, maxMove, enemyAlignment, enemyCountry }
    enum Variable { who, alignment, percentage, surrendered }
    enum Tactical { x1, y1, tacFlag }
    enum Atp { min, max, alignment }
    enum Reinforce { x1, y1 }
    enum Unit { x1, y1, unit }
    enum UnitVariable { type, str, exp, name }
    enum Condition { who, political, alignment }
    enum Destination { x1, y1, min, max }
}

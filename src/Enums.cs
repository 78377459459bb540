namespace SC2WW_Script_Editor
{
    // Purchase and research tags (#HQ=, #INFANTRY= ...): "chance [units]"
    enum TwoVariable
    {
        chance,
        units
    }

    // #ACTIVATE_POSITION= and #CANCEL_POSITION= "x,y [min,max] [min,max] [alignment]", and the plain "x,y" position tags
    enum Position
    {
        x1,
        y1,
        min,
        max,
        minUnit,
        maxUnit,
        alignment
    }

    // #CONDITION_POSITION= and STRENGTH #MAP_POSITION= "x,y [min,max] [min,max] [alignment] [country]"
    enum PositionAlignmentCountry
    {
        x1,
        y1,
        minFriendly,
        maxFriendly,
        minMove,
        maxMove,
        enemyAlignment,
        enemyCountry
    }

    // #VARIABLE_CONDITION= "country [alignment] [percentage] [surrendered]"
    enum Variable
    {
        who,
        alignment,
        percentage,
        surrendered
    }

    // #TACTICAL_CONDITION= "x,y [tactical flag]"
    enum Tactical
    {
        x1,
        y1,
        tacFlag
    }

    // #ACTIVATION= "[min,max] [alignment]"
    enum Atp
    {
        min,
        max,
        alignment
    }

    // #SOURCE_PORT= and #DESTINATION_PORT= "x,y"
    enum Reinforce
    {
        x1,
        y1
    }

    // #SOURCE_POSITION= "x,y [unit]"
    enum Unit
    {
        x1,
        y1,
        unit
    }

    // #UNIT= "unit [strength] [experience] [name]", the name being optional
    enum UnitVariable
    {
        type,
        str,
        exp,
        name
    }

    // #CONDITION= "country [political event] [alignment]"
    enum Condition
    {
        who,
        political,
        alignment
    }

    // SUPPLY #DESTINATION_RESOURCE= "x,y [min,max]"
    enum Destination
    {
        x1,
        y1,
        min,
        max
    }
}

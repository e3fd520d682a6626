namespace Bridania.Revit.Dto
{
    public enum SystemFamilyType
    {
        Undefined = 0,
        Pipe,
        FlexPipe,
        Duct,
        FlexDuct,

        // other names used by the add-in
        PIPE = Pipe, OuterTube = Pipe,
        FLEX_PIPE = FlexPipe, FlexOuterTube = FlexPipe,
        DUCT = Duct, Communication = Duct,
        FLEX_DUCT = FlexDuct, FlexCommunication = FlexDuct,
    }
}

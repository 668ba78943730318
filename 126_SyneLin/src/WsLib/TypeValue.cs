namespace SyneLin.WsLib
{
    /// <summary>
    /// Type tag of a stored parameter (<see cref="DataRec.Type"/> holds the name). The names after
    /// Enum are the tags the library commands pass when they read and write their enum values.
    /// </summary>
    public enum TypeValue
    {
        Object = 0,
        Double = 1,
        Int = 2,
        Bool = 3,
        String = 4,
        CodeBase = 5,
        Enum = 6,
        Code,
        Value,
        Local,
        CONST,
        E_INT,
        tv_int,
        eIntMember,
        xml_Id,
        TypeEnum,
        TypeIntInline,
        PlusFixedList,
        BPEditOp,
    }
}

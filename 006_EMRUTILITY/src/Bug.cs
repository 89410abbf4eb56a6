namespace EMR.LibraryBug.Bug
{
    /// <summary>
    /// Bug codes a factory records on the CommonParam when it cannot build a behaviour.
    /// </summary>
    public enum Enum
    {
        ApiHasExeption,
        CREATE_BEHAVIOR_FACTORY_ERR,
        INVALID_WRONG_INPUT,
        FACTORY_NULL_RESULT,
        EMR_GET_COMMON_TYPE_INVALID,
        Code998,
        GENERAL_ERROR,
        O4B3,
        CommonData__GetTreatmentBO__InvalidDataInput
    }
}

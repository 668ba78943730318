namespace PrideZa.DataModel.Connection;

/// <summary>
/// The design code a connection is checked to.
/// </summary>
public enum DesignCode
{
    /// <summary>
    /// Eurocode.
    /// </summary>
    EN,

    /// <summary>
    /// American (AISC).
    /// </summary>
    USA,

    /// <summary>
    /// Canadian (CSA).
    /// </summary>
    CAN,

    /// <summary>
    /// Australian (AS).
    /// </summary>
    AUS,

    /// <summary>
    /// Russian (SP).
    /// </summary>
    RUS,

    /// <summary>
    /// Chinese (GB).
    /// </summary>
    CHN,

    /// <summary>
    /// Hong Kong.
    /// </summary>
    HKG,

    /// <summary>
    /// Indian (IS).
    /// </summary>
    IND,
}

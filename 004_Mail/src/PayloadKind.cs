/// <summary>
/// Continuation is zero and therefore the default.
/// </summary>
enum PayloadKind
{
    Continuation,
    Data,
    Raw,
    Status,
}

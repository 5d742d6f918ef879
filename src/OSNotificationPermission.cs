/// <summary>
/// NotDetermined is 0, the default value.
/// </summary>
public enum OSNotificationPermission
{
    NotDetermined,
    Denied,
    Authorized
}

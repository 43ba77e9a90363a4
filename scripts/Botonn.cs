/// <summary>
/// The entry page's buttons: play, settings (language), store page and sign text.
/// </summary>
public enum Botonn { oyna, ayar, market, arka }

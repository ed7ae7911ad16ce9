/// <summary>
/// A level's missions: GorevGetir writes them onto the panel, GorevKontrolEt ticks them.
/// </summary>
public interface IGorev {
	void GorevGetir();
	void GorevKontrolEt();
}

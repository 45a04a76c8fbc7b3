/// <typeparam name="Interaction">The Interaction data structure</typeparam>
public interface IWatchable<Interaction>
{
  /// <summary>
  /// Interaction is unconstrained, so a reference-type argument may arrive as null.
  /// </summary>
  void interact(Interaction i);
}

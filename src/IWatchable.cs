/// <typeparam name="TInteraction">The Interaction data structure</typeparam>
public interface IWatchable<TInteraction>
{
  /// <summary>
  /// TInteraction is unconstrained, so a reference-type argument may arrive as null.
  /// </summary>
  void interact(TInteraction i);
}

using PublicationPortal;
using Execution2;
using BookPages;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#nullable disable
namespace FiRkT8efxn7viLUimEV;

/// <summary>
/// The status section is a separate output alongside the regular output section.
/// </summary>
internal class PublishToPortalStep : TSPqnEuHt8DtNEF5WV9
{
  private readonly PortalPublication _publication;
  private readonly BookSection _inputSection;
  private readonly BookSection _outputSection;
  private readonly BookSection _statusSection;
  private string _message;
  /// <summary>
  /// Together with _message, holds the outcome of the last publish attempt.
  /// </summary>
  private bool _succeeded;

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override IEnumerable<BookSection> GetOutputs()
  {
    return (IEnumerable<BookSection>) null;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void Execute()
  {
  }

  /// <summary>
  /// Paired with EndPublish, which concludes the publish started here.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private void BeginPublish()
  {
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  private void EndPublish()
  {
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void OnChanged(BookPageHandlerBase handler, object state)
  {
  }

  /// <summary>
  /// Overridden so failures reported through ErrorArgs reach this step.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void OnFailed(Hosting3.ErrorArgs error)
  {
  }
}

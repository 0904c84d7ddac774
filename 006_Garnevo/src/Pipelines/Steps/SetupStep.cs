/*
 * A PipelineStep that keeps read-only input and output BookSection fields and a step name, and
 * overrides GetOutputs and Execute.
 */
using BookPages;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

#nullable disable
namespace Pipelines.Steps;

internal class SetupStep : PipelineStep
{
  private readonly BookSection _inputSection;
  private readonly BookSection _outputSection;
  private readonly string _stepName;

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override IEnumerable<BookSection> GetOutputs()
  {
    return (IEnumerable<BookSection>) null;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void Execute()
  {
  }
}

/*
 * Cancellable page-change operation that keeps the changed page and splits its progress into
 * steps, each made with 1d. The steps are created in the constructor. They are registered with the
 * progress manager only when InitializeProgressManager runs, after the base setup, in a fixed
 * order: preparation, page update, thumbnail, text, optional, link, completion.
 */
using ___codefort;
using Garnevo.Publisher2.Data.Model.Schemas.Types;

internal partial class PageChangeProgress : CancellableOperation
{
    public PageChangeProgress(AppState hostProject, BookPage changedPage)
        : base(hostProject, TaskKind.PageChange)
    {
        preparationStep = new ProgressStep(1d);
        pageUpdateStep = new ProgressStep(1d);
        thumbnailStep = new ProgressStep(1d);
        textStep = new ProgressStep(1d);
        optionalStep = new ProgressStep(1d);
        linkStep = new ProgressStep(1d);
        completionStep = new ProgressStep(1d);
        this.changedPage = changedPage;
    }

    protected override void InitializeProgressManager()
    {
        base.InitializeProgressManager();

        CurrentProgressManager.AddStep(preparationStep);
        CurrentProgressManager.AddStep(pageUpdateStep);
        CurrentProgressManager.AddStep(thumbnailStep);
        CurrentProgressManager.AddStep(textStep);

        // The optional step is added only when runsOptionalStep is set, so six steps are
        // registered without it and seven with it.
        if (runsOptionalStep)
            CurrentProgressManager.AddStep(optionalStep);

        CurrentProgressManager.AddStep(linkStep);
        CurrentProgressManager.AddStep(completionStep);
    }

    private ProgressStep preparationStep, pageUpdateStep, thumbnailStep, textStep, optionalStep, linkStep, completionStep;
    private BookPage changedPage;
    private bool runsOptionalStep;
}

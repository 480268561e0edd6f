/*
 * Common base that gives the view models ReactiveUI's change notification.
 */
using ReactiveUI;

namespace GameUpdater.ViewModels;

public class ViewModelBase : ReactiveObject
{
}

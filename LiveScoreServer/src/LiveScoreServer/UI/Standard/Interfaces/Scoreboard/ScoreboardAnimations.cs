using System.Collections.Generic;
using System.Windows;
using System.Windows.Media.Animation;

namespace LiveScoreServer.UI.Standard.Interfaces.Scoreboard
{
    /// <summary>
    /// The storyboards a loaded layout holds in its resources, started together on request.
    /// </summary>
    public class ScoreboardAnimations
    {
        FrameworkElement _root;
        List<Storyboard> _storyboards = new List<Storyboard>();

        /// <summary>
        /// Replaces the storyboards with those in the resources of the layout's root element.
        /// </summary>
        public void LoadAnimations(DependencyObject rootElement)
        {
            _storyboards.Clear();
            _root = rootElement as FrameworkElement;
            if (_root == null) return;

            foreach (object resource in _root.Resources.Values)
            {
                Storyboard storyboard = resource as Storyboard;
                if (storyboard != null) _storyboards.Add(storyboard);
            }
        }

        /// <summary>
        /// Starts every storyboard from the beginning; target names resolve in the layout's root.
        /// </summary>
        public void ExecuteAnimations()
        {
            foreach (Storyboard storyboard in _storyboards)
            {
                storyboard.Begin(_root);
            }
        }
    }
}

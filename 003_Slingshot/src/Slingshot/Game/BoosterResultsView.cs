/*
 * Lays out a row of booster card fronts. init clears old children, builds one hidden, scaled card
 * per booster and computes each card's final x position, centred on 0. startSpawning places each
 * card at the spawn point, shows it and tweens it to its slot. A timer chains the cards one after
 * another, and SPAWNED is raised once every child has been placed.
 */
using System.Collections.Generic;

namespace Slingshot.Game
{
    using Display;
    using calvetra.cascade.proto;
    using UnityEngine;
    using DG.Tweening;
    using Slingshot.Core;
    using Lanmefen.Logging;
    

    public class BoosterResultsView : UIView
    {
        public const string SPAWNED = "BoosterResultsView_spawned";
        
        private List<Booster> _boosters;
        private List<BoosterCardFrontView> _cardFronts;
        
        private List<Point> _endPoints;

        private int _currentSpawnIdx;
        private float _cardScale = 1;

        private float _tweenDuration = 0.25f;
		private float _padding = 2;

        private Point _spawnPoint = new Point();

        public BoosterResultsView() {}

        public List<BoosterCardFrontView> boosterCards
        {
            get
            {
                return _cardFronts;
            }
        }
        
        public void startSpawning(Point spawnPoint)
        {
            _spawnPoint = spawnPoint;

            _currentSpawnIdx = 0;
            spawnNextCard();            
        }

        private void spawnNextCard()
        {
            // This relies on childViews holding only the cards added by init, so its indices match
            // _cardFronts and _endPoints.
            if(_currentSpawnIdx >= childViews.Count)
            {
                triggerEvent(SPAWNED, null, true, true);
                return;
            }

            childViews[_currentSpawnIdx].element.displayObject.transform.localPosition = Point.toVector2(_spawnPoint);
            childViews[_currentSpawnIdx].show();

            Vector3 destinationPoint = Point.toVector3(_endPoints[_currentSpawnIdx]);
            _cardFronts[_currentSpawnIdx].element.displayObject.transform.DOLocalMove(destinationPoint, _tweenDuration, false);
            // The alarm gets the tween duration scaled by 1000, so the next card starts as this
            // card's move ends.
            TimerPlus.startAlarm(_tweenDuration * 1000, spawnNextCard);

            _currentSpawnIdx++;
        }


		public void init(List<Booster> boosters, float cardScale)
		{
			// Removing the previous children keeps a repeated init from leaving old cards in the
			// row.
			removeAllChildViews();
			
			_cardFronts = new List<BoosterCardFrontView>();
			_endPoints = new List<Point>();


			_boosters = boosters;
			_cardScale = cardScale;
			initChildren();
			calcEndPoints();
        }

        private void initChildren()
        {
            for (int i = 0; i < _boosters.Count; i++)
            {
				BoosterCardFrontView card = DisplayElementUtils.createView<BoosterCardFrontView>();
                card.setup(_boosters [i]);
                card.element.scaleX = _cardScale;
                card.element.scaleY = _cardScale;

				addChildView (card, -1, true);
				_cardFronts.Add(card);	
				// Cards stay hidden until spawnNextCard reaches them.
				card.hide();
            }
        }

        private void calcEndPoints()
        {
            // With no boosters there are no end points to compute.
            if (_cardFronts.Count == 0)
            {
                return;
            }
            float cardW = _cardFronts[0].layoutWidth;
            
            // Each cell is the width of the first card plus padding, so all cards are assumed to
            // share that width.
            float cellWidth = cardW + _padding;
            float totalWidth = cellWidth * childViews.Count;

        
            // If the row would be too wide, the cell width shrinks to fit the viewport, and cards
            // may overlap. Example: cards 200 wide with padding 2 and 6 cards give 1212; a
            // 1000-wide viewport makes each cell (1000-4)/6, about 166.
            if (totalWidth >= DisplayGlobalContext.screenManager.viewportWidth)
            {
                /* Keep cardW, update padding. */
                cellWidth = (DisplayGlobalContext.screenManager.viewportWidth - 2 * _padding) / childViews.Count;
            }

            // This centres the row on 0. Example: 3 cards with cells of 100 end at x values of
            // -100, 0 and 100.
            float startX = -cellWidth * (_boosters.Count - 1) * 0.5f;
            for (int i = 0; i < _boosters.Count; i++)
            {
                _endPoints.Add(new Point(startX + i * cellWidth, 0));
            }
        }
    }
}

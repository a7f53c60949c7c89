/*
 * Keeps lists of feed stories and derives views of enStories from them, splitting entries by
 * whether LongText is empty. Two properties return positions in enStories, and two return the
 * stories themselves grouped by Priority, with the groups in random order. Every property
 * recomputes on each read, so results follow the current list contents. Repeated reads of the
 * grouped lists can come back in different orders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PanCardView;
using System.ServiceModel.Syndication;
using CodeHollow.FeedReader;

namespace NewsApp
{
    public class OrderedList
    {
        /// <summary>
        /// The derived properties below read enStories only.
        /// </summary>
        public List<ClassFeed> enStories = new List<ClassFeed>();
        public List<ClassFeed> esStories = new List<ClassFeed>();


        public List<ClassFeed> titlesOnly = new List<ClassFeed>();

        //this list contains only the pending cards, those that dont have text
        public List<int> PendingCards
        {
            get
            {
                // Returns positions, not stories: LongText lengths [0, 5, 0] give [0, 2].
                List<int> pendingList = new List<int>();
                for (int i = 0; i < enStories.Count; i++)
                {
                    if(enStories[i].LongText.Length==0)
                    pendingList.Add(i);

                }
                return pendingList;
            }
        }
        public List<int> CompletedCards
        {
            get
            {
                // Uses the opposite test from PendingCards, so the two lists together hold every
                // index exactly once.
                List<int> completedList = new List<int>();
                for (int i = 0; i < enStories.Count; i++)
                {
                    if (enStories[i].LongText.Length !=0)
                    completedList.Add(i);

                }
                return completedList;

            }
        }


        //randomly they are rearranged using a random no. generator.
        public List<ClassFeed> FewcardsList
        {
            get
            {
                //returns only those cards, that have no text
                List<ClassFeed> fewCards = new List<ClassFeed>();
                List<int> priorityList = new List<int>();
                // A new Random is created on every read, so each read can yield a different group
                // order.
                Random rnd = new Random();
                for (int i = 0; i < enStories.Count; i++)
                {
                    if (enStories[i].LongText.Length==0)
                    {
                        priorityList.Add(enStories[i].Priority);
                        
                    }

                }

                // Each distinct priority is ordered by a random key, which shuffles the groups;
                // duplicates are removed first so each group is added only once.
                var query = from priority in priorityList.Distinct()
                            orderby rnd.Next()
                            select priority;

                // Cards within a group keep their enStories order. For example, empty cards with
                // priorities 2, 1, 2 give groups {2, 1}; if the shuffle puts 1 first, the result
                // is the priority-1 card followed by both priority-2 cards.
                foreach(int r in query)
                {
                    // Each priority appears once in the query, so empty cards that share a
                    // priority are added together, once each.
                    for(int i=0;i<enStories.Count; i++)
                    {
                        if(enStories[i].Priority==r && enStories[i].LongText.Length == 0)
                        {
                            fewCards.Add(enStories[i]);
                        }
                    }
                }
                return fewCards;

            }
        }

        public List<ClassFeed> fullCardsList
        {
            // Works like FewcardsList but selects cards whose LongText is non-empty, with the same
            // random grouping by Priority.
            get
            {
                List<ClassFeed> fullCards = new List<ClassFeed>();
                List<int> priorityList = new List<int>();
                Random rnd = new Random();
                for (int i = 0; i < enStories.Count; i++)
                {
                    if (enStories[i].LongText.Length !=0)
                    {
                        priorityList.Add(enStories[i].Priority);
                    }

                }

                var query = from priority in priorityList.Distinct()
                            orderby rnd.Next()
                            select priority;

                foreach (int r in query)
                {
                    for (int i = 0; i < enStories.Count; i++)
                    {
                        if (enStories[i].Priority == r && enStories[i].LongText.Length!=0)
                        {
                            fullCards.Add(enStories[i]);
                        }
                    }
                }
                return fullCards;
            }
        }


        public ClassFeed presentStory
        {
            get
            {
                // Returns the first story, in list order, whose Visibility is true. It returns
                // null when no story is visible or the list is empty.
                foreach(ClassFeed story in enStories)
                {
                    if (story.Visibility == true)
                        return story;
                }
                return null;
            }
        }
    }
}

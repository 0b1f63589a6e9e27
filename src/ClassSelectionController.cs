/*
 * Builds and runs the screen where the player picks three classes. InitializeClassSelector shows
 * the record run from the saved runs and rebuilds the eight class entries. It replaces any earlier
 * views with one view per class, laid out in a row. SelectClass toggles a clicked class into the
 * lowest free of three slots, or out of the slot that holds it. AceptClasses hides the panel and
 * passes the three classes to the run controller in slot order, but only once every slot is
 * filled. Controller is fetched in Awake, so the other methods rely on Awake having run first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ClassSelectionController : MonoBehaviour
{
    GameController Controller;

    /// <summary>
    /// Pairs each class model with its spawned view so SelectClass can map a clicked view back to
    /// its class; rebuilt on every InitializeClassSelector call.
    /// </summary>
    List<ClassObject> ClassObjects = new List<ClassObject>();
    public List<CharacterClass> AllClasses = new List<CharacterClass>();

    public GameObject ClassSelectPanel;
    public GameObject ClassPrefabObject;
    public GameObject ClassViewHolder;

    /// <summary>
    /// The three selection slots, where null means free. A class never lands in two slots because
    /// SelectClass clears a class that is already held instead of adding it again.
    /// </summary>
    CharacterClass FirstClass, SecondClass, ThirdClass;

    public Text RoundsLived, RecordRoundsClass;

    private void Awake()
    {
        Controller = GetComponent<GameController>();       
    }

    public void InitializeClassSelector() 
    {
        List<RunData> AllRuns = Controller.saveController.GetRuns();
        if(AllRuns.Count > 0)
        {
            // Linear scan for the largest Rounds; on a tie the earliest run in the list is kept,
            // since only a strictly greater count replaces it.
            RunData BestRun = AllRuns[0];
            foreach (RunData item in AllRuns)
            {
                if(item.Rounds > BestRun.Rounds)
                {
                    BestRun = item;
                }

            }
            string BestRunClasses = "";
            foreach (string item in BestRun.Classes)
            {
                BestRunClasses += item + ", ";
            }
            RecordRoundsClass.text = "Your best run was: " + BestRun.Rounds + ", using " + BestRunClasses;
        }
        else
        {
            RecordRoundsClass.text = "";
        }

        ClassSelectPanel.SetActive(true);
        // Recreated on each call, so slot checks in SelectClass compare against the instances made
        // here, not those from an earlier opening.
        AllClasses = new List<CharacterClass>();
        AllClasses.Add(new ExplorerClass());
        AllClasses.Add(new AssassinClass());
        AllClasses.Add(new WeathermanClass());
        AllClasses.Add(new ArcanistClass());
        AllClasses.Add(new ClericClass());
        AllClasses.Add(new ManiacClass());
        AllClasses.Add(new KnightClass());
        AllClasses.Add(new TimeMageClass());

        //debug showing each class's best score
        foreach (CharacterClass item in AllClasses)
        {
            Debug.Log(item.Name + ": " + Controller.saveController.GetBestRunByClass(item));
        }

        // Slots are cleared so no selection carries over from a previous run.
        FirstClass = null;
        SecondClass = null;
        ThirdClass = null;

        // Old views are destroyed first so reopening the selector does not stack duplicate
        // entries.
        for (int i = 0; i < ClassObjects.Count; i++)
        {
            ClassObjects[i].classView.RemoveView();
        }
        ClassObjects = new List<ClassObject>();

        for (int i = 0; i < AllClasses.Count; i++)
        {
            GameObject classPrefabObject = Instantiate(ClassPrefabObject);
            classPrefabObject.transform.SetParent(ClassViewHolder.transform);
            // Each view sits 276 units right of the previous one, starting at x 15; the fourth
            // class (i = 3) lands at x 843.
            classPrefabObject.GetComponent<RectTransform>().anchoredPosition = new Vector3(15 + i * 276, 15, 0);
            ClassObject MyClass = new ClassObject(AllClasses[i], classPrefabObject.GetComponent<ClassView>());
            MyClass.classView.InitializeClass(MyClass.classModel);
            MyClass.classView.SetNewState(ClassViewState.Unselected);
            ClassObjects.Add(MyClass);

        }
    }

    public void SelectClass(ClassView view) 
    {
        ClassObject selected = ClassObjects.Find(x => x.classView.Equals(view));

       
        // A class already held in any slot is unhighlighted and removed from its slot, leaving a
        // gap for the next pick.
        if(selected.classModel == FirstClass || selected.classModel == SecondClass || selected.classModel == ThirdClass) 
        {
            selected.classView.SetNewState(ClassViewState.Unselected);

            if (selected.classModel == FirstClass)
            {
                FirstClass = null;
            }

            if (selected.classModel == SecondClass)
            {
                SecondClass = null;
            }

            if (selected.classModel == ThirdClass)
            {
                ThirdClass = null;
            }
        }
        else if (FirstClass == null || SecondClass == null || ThirdClass == null)
        {
            // Reached only while a slot is free, so with all three full a click on a new class
            // does nothing. The lowest free slot is filled: after deselecting the first pick, the
            // next click refills FirstClass.
            selected.classView.SetNewState(ClassViewState.Selected);

            if (FirstClass == null)
            {
                FirstClass = selected.classModel;
            }
            else
            {
                if(SecondClass == null)
                {
                    SecondClass = selected.classModel;
                }
                else
                {
                    if(ThirdClass == null)
                    {
                        ThirdClass = selected.classModel;
                    }
                }
            }
        }
    }

    public void AceptClasses()
    {
        // Accepting with fewer than three classes is ignored and leaves the panel open.
        if(FirstClass == null || SecondClass == null || ThirdClass == null)
        {
            return;
        }
        List<CharacterClass> classesSelected = new List<CharacterClass>();
        // List order follows the slots, which can differ from click order after a deselection.
        classesSelected.Add(FirstClass);
        classesSelected.Add(SecondClass);
        classesSelected.Add(ThirdClass);
        ClassSelectPanel.SetActive(false);
        Controller.runController.InitializeRun(classesSelected);
    }
}

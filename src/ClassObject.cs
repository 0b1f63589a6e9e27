/*
 * Pairs a character class model with the ClassView that displays it.
 */
using UnityEngine;

public class ClassObject
{
    public CharacterClass classModel;
    public ClassView classView;

    public ClassObject(CharacterClass _model, ClassView _view)
    {
        this.classModel = _model;
        this.classView = _view;
    }


}

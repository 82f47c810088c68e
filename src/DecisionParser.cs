using UnityEngine;
using PixelCrushers.DialogueSystem;

public class DecisionParser : MonoBehaviour
{
    /// <summary>
    /// True when the dialogue variable named npcName, as ActionSetNPCVariable sets it, holds answer.
    /// </summary>
    public bool CheckAnswer(string npcName, string answer)
    {
        return DialogueLua.GetVariable(npcName).asString == answer;
    }
}

/*
 * Builds four numbered draggable pieces at (3i, -5), with holders named i plus h at (3i, 0), and
 * wires up a controller. It then replays drags given as triples of piece name, x and y, printing
 * each result and a win message.
 */
using System;
using System.Reflection;
using UnityEngine;

// The scene list is static, so clearing it keeps a repeated run from finding objects left over
// from an earlier one.
GameObject.scene.Clear();
Camera.main = new GameObject("Camera").AddComponent<Camera>();
for (var i = 1; i <= 4; i++)
{
    new GameObject($"{i}h") { transform = { position = new(i * 3, 0, 0) } }.AddComponent<Collider2D>();
    var piece = new GameObject($"{i}") { transform = { position = new(i * 3, -5, 0) } };
    piece.AddComponent<SpriteRenderer>();
    piece.AddComponent<Collider2D>();
    piece.AddComponent<Draggable>();
}
var youWinScreen = new GameObject("YouWinScreen") { activeSelf = false };
var controller = new GameObject("GameController").AddComponent<GameController>();
void Serialize(string field, object value) =>
    typeof(GameController).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(controller, value);
Serialize("yayPrefab", new GameObject("yay").AddComponent<SpriteRenderer>());
Serialize("youWinScreen", youWinScreen);

for (var i = 0; i + 2 < args.Length; i += 3)
{
    var piece = GameObject.Find(args[i]);
    // The press lands on the piece's own position, and the stub camera maps screen to world
    // coordinates unchanged.
    Input.mousePosition = piece.transform.position;
    piece.SendMessage("OnMouseDown");
    Input.mousePosition = new(float.Parse(args[i + 1]), float.Parse(args[i + 2]), 0);
    piece.SendMessage("Update");
    piece.SendMessage("OnMouseUp");
    piece.SendMessage("Update");
    controller.Update();
    Console.WriteLine($"{piece.name} at {piece.transform.position}");
}
if (youWinScreen.activeSelf) Console.WriteLine("You win!");

/*
 * Holds the main material Id, the chosen component Ids and a copy count that defaults to 1.
 * Validate requires a positive main Id and at least one component Id.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeBilesenRaporu;

public class MalzemeBilesenRaporuParametreler
{
    public int AnaMalzemeId { get; set; }
    public List<int> MalzemeBilesenIdler { get; set; }
    public int Adet { get; set; }

    public MalzemeBilesenRaporuParametreler()
    {
        MalzemeBilesenIdler = [];
        Adet = 1;
    }

    public void Validate()
    {
        if (AnaMalzemeId <= 0)
            throw new InvalidOperationException("Ana malzeme seçilmelidir");

        if (!MalzemeBilesenIdler.Any())
            throw new InvalidOperationException("En az bir bileşen seçilmelidir");
    }
}
